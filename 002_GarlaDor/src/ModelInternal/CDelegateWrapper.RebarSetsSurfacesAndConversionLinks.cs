/*
 * Exposes rebar-set, rebar strip, splitter, surface object, conversion link, pour unit,
 * fingerprint and metadata operations by forwarding each call to the same-named method on
 * _instance. Every method follows one pattern. On first use it wraps the _instance method in a
 * WrapperFunctionalityBase.TargetMethod delegate and caches that delegate in a field. It then
 * passes the arguments and the delegate to the matching _functionality.Invoke helper and returns
 * that helper's result. The suffix on each delegate and helper name, such as 9rrrrrrrrr or 3rrv,
 * matches the argument count and whether each argument goes by reference (r) or by value (v).
 */
using System;
using System.Collections.Generic;
using GarlaDor.Internal;


namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// Wrapper class for C API
    /// </summary>
    public partial class CDelegateWrapper : MarshalByRefObject, ICDelegate
    {
        #region Strength wrapper functions
        /// <summary>
        /// Takes two solids and seven list variables, all nine by reference. Any solid or list the
        /// invoked target writes or replaces ends up in the caller's variables. The int status
        /// comes back from the helper unchanged.
        /// </summary>
        public int ExportGetCutSolidSerialized(ref dotSolid_t dotSolid1, ref dotSolid_t dotSolid2, ref List<List<List<dotPoint_t>>> serializedFaceList, ref List<dotPoint_t> serializedVectorList,
            ref List<Int32> serializedFaceOriginPartIdList, ref List<int> serializedShellIndexList, ref List<dotPoint_t> serializedEdgeVertexList, ref List<int> serializedEdgeTypeList, ref List<int> serializedEdgeShellIndexList)
        {
            // Binding the delegate only when the field is still null means every later call on
            // this wrapper reuses the cached field and does not bind the _instance method again.
            // The same check opens every method below.
            if (_exportGetCutSolidSerialized == null)
            {
                // The last type argument (Int32) is the return type. The nine before it must match
                // the parameter types of _instance.ExportGetCutSolidSerialized in order, or the
                // delegate construction will not compile.
                _exportGetCutSolidSerialized = new WrapperFunctionalityBase.TargetMethod9rrrrrrrrr<dotSolid_t, dotSolid_t, List<List<List<dotPoint_t>>>, List<dotPoint_t>, List<Int32>,
                        List<Int32>, List<dotPoint_t>, List<int>, List<int>, Int32>(_instance.ExportGetCutSolidSerialized);
            }
            // Arguments go in declaration order, followed by the cached delegate. Swapping two
            // lists of the same type, such as serializedShellIndexList and serializedEdgeTypeList
            // (both List<int>), would still compile but would hand the target the wrong data.
            return _functionality.Invoke9rrrrrrrrr<dotSolid_t, dotSolid_t, List<List<List<dotPoint_t>>>, List<dotPoint_t>, List<Int32>,
                    List<Int32>, List<dotPoint_t>, List<int>, List<int>, Int32>(ref dotSolid1, ref dotSolid2, ref serializedFaceList, ref serializedVectorList, ref serializedFaceOriginPartIdList,
                    ref serializedShellIndexList, ref serializedEdgeVertexList, ref serializedEdgeTypeList, ref serializedEdgeShellIndexList, _exportGetCutSolidSerialized);
        }
        #endregion

        #region Model wrapper functions

        /// <summary>
        /// Create, modify and select for rebar sets share one signature: the set record plus lists
        /// of leg faces, guidelines, contour points, spacing zones and spacing elements, all by
        /// reference.
        /// </summary>
        public int ExportCreateRebarSet(ref dotRebarSet_t dotRebarSet, ref List<dotLegFace_t> dotLegFaceList, ref List<dotGuideline_t> dotGuidelineList, ref List<dotContourPoint_t> contourPointData,
            ref List<dotSpacingZone_t> dotSpacingZoneList, ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            if (_exportCreateRebarSet == null)
            {
                // Six r letters for six ref parameters, with int as the trailing return type. The
                // list types must appear in the same order as in the _instance method.
                _exportCreateRebarSet = new WrapperFunctionalityBase.TargetMethod6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>,
                        List<dotSpacingZone_t>, List<dotSpacingElement_t>, int>(_instance.ExportCreateRebarSet);
            }

            // All six arguments are passed on by reference. On return, the caller's record and
            // list variables hold whatever the invoked target left in them.
            return _functionality.Invoke6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>, List<dotSpacingZone_t>,
                    List<dotSpacingElement_t>, int>(ref dotRebarSet, ref dotLegFaceList, ref dotGuidelineList, ref contourPointData, ref dotSpacingZoneList, ref dotSpacingElementList, _exportCreateRebarSet);
        }

        /// <summary>
        /// Same shape as ExportCreateRebarSet. Only the cache field and the bound target differ, so
        /// keep that pair matched when copying or editing these methods.
        /// </summary>
        public int ExportModifyRebarSet(ref dotRebarSet_t dotRebarSet, ref List<dotLegFace_t> dotLegFaceList, ref List<dotGuideline_t> dotGuidelineList, ref List<dotContourPoint_t> contourPointData,
           ref List<dotSpacingZone_t> dotSpacingZoneList, ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            // Each operation keeps its own cache field. Testing or assigning _exportCreateRebarSet
            // here would route modify calls to the create target.
            if (_exportModifyRebarSet == null)
            {
                _exportModifyRebarSet = new WrapperFunctionalityBase.TargetMethod6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>,
                        List<dotSpacingZone_t>, List<dotSpacingElement_t>, int>(_instance.ExportModifyRebarSet);
            }

            // The delegate argument is the only thing that separates this call from the create and
            // select versions.
            return _functionality.Invoke6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>, List<dotSpacingZone_t>,
                    List<dotSpacingElement_t>, int>(ref dotRebarSet, ref dotLegFaceList, ref dotGuidelineList, ref contourPointData, ref dotSpacingZoneList, ref dotSpacingElementList, _exportModifyRebarSet);
        }

        /// <summary>
        /// Select follows the same six-argument pattern as create and modify. The record and all
        /// lists are by reference, so the target's writes reach the caller.
        /// </summary>
        public int ExportSelectRebarSet(ref dotRebarSet_t dotRebarSet, ref List<dotLegFace_t> dotLegFaceList, ref List<dotGuideline_t> dotGuidelineList, ref List<dotContourPoint_t> contourPointData,
           ref List<dotSpacingZone_t> dotSpacingZoneList, ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            if (_exportSelectRebarSet == null)
            {
                // Bound to _instance.ExportSelectRebarSet, and cached separately from the create
                // and modify delegates.
                _exportSelectRebarSet = new WrapperFunctionalityBase.TargetMethod6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>,
                        List<dotSpacingZone_t>, List<dotSpacingElement_t>, int>(_instance.ExportSelectRebarSet);
            }

            return _functionality.Invoke6rrrrrr<dotRebarSet_t, List<dotLegFace_t>, List<dotGuideline_t>, List<dotContourPoint_t>, List<dotSpacingZone_t>,
                    List<dotSpacingElement_t>, int>(ref dotRebarSet, ref dotLegFaceList, ref dotGuidelineList, ref contourPointData, ref dotSpacingZoneList, ref dotSpacingElementList, _exportSelectRebarSet);
        }

        /// <summary>
        /// Rebar set additions take only the addition record, leg faces and contour points. There
        /// are no guideline or spacing lists as in the full rebar set calls.
        /// </summary>
        public int ExportCreateRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition, ref List<dotLegFace_t> dotLegFaceList, ref List<dotContourPoint_t> contourPointData)
        {
            if (_exportCreateRebarSetAddition == null)
            {
                // TargetMethod3rrr: three by-reference parameters, int result.
                _exportCreateRebarSetAddition = new WrapperFunctionalityBase.TargetMethod3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int>(
                        _instance.ExportCreateRebarSetAddition);
            }

            // The three ref arguments are forwarded in the same order as the parameter list, then
            // the cached delegate.
            return _functionality.Invoke3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int>(ref dotRebarSetAddition, ref dotLegFaceList, ref contourPointData,
                    _exportCreateRebarSetAddition);
        }

        /// <summary>
        /// Modify counterpart of ExportCreateRebarSetAddition, with an identical signature and
        /// forwarding.
        /// </summary>
        public int ExportModifyRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition, ref List<dotLegFace_t> dotLegFaceList, ref List<dotContourPoint_t> contourPointData)
        {
            if (_exportModifyRebarSetAddition == null)
            {
                // Bound to _instance.ExportModifyRebarSetAddition. Keep it paired with
                // _exportModifyRebarSetAddition.
                _exportModifyRebarSetAddition = new WrapperFunctionalityBase.TargetMethod3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int>(
                        _instance.ExportModifyRebarSetAddition);
            }

            return _functionality.Invoke3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int>(ref dotRebarSetAddition, ref dotLegFaceList, ref contourPointData,
                    _exportModifyRebarSetAddition);
        }

        /// <summary>
        /// Select counterpart for rebar set additions. It forwards the same three by-reference
        /// arguments.
        /// </summary>
        public int ExportSelectRebarSetAddition(ref dotRebarSetAddition_t dotRebarSetAddition, ref List<dotLegFace_t> dotLegFaceList, ref List<dotContourPoint_t> contourPointData)
        {
            if (_exportSelectRebarSetAddition == null)
            {
                // Cached in its own field, separate from the create and modify addition delegates.
                _exportSelectRebarSetAddition = new WrapperFunctionalityBase.TargetMethod3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int>(
                        _instance.ExportSelectRebarSetAddition);
            }

            return _functionality.Invoke3rrr<dotRebarSetAddition_t, List<dotLegFace_t>, List<dotContourPoint_t>, int>(ref dotRebarSetAddition, ref dotLegFaceList, ref contourPointData,
                    _exportSelectRebarSetAddition);
        }

        /// <summary>
        /// From here on most methods are virtual, so a subclass can replace the forwarding for one
        /// operation. The rebar set methods above are not virtual.
        /// </summary>
        public virtual int ExportGetSetModstamp(ref dotModStamp_t ModStampData)
        {
            // The field spells ModStamp with a capital S while the method uses Modstamp. Search by
            // the field name when tracing this call.
            if (_exportGetSetModStamp == null)
            {
                // One by-reference parameter of type dotModStamp_t and an int result, so the type
                // arguments are <dotModStamp_t, int>.
                _exportGetSetModStamp = new WrapperFunctionalityBase.TargetMethod1r<dotModStamp_t, int>(_instance.ExportGetSetModstamp);
            }

            return _functionality.Invoke1r<dotModStamp_t, int>(ref ModStampData, _exportGetSetModStamp);
        }

        /// <summary>
        /// Forwards a single comparison record by reference. The target can write into
        /// ModStampCompare, and the caller receives it.
        /// </summary>
        public virtual int ExportModStampCompare(ref dotModStampCompare_t ModStampCompare)
        {
            if (_exportModStampCompare == null)
            {
                _exportModStampCompare = new WrapperFunctionalityBase.TargetMethod1r<dotModStampCompare_t, int>(_instance.ExportModStampCompare);
            }
            return _functionality.Invoke1r<dotModStampCompare_t, int>(ref ModStampCompare, _exportModStampCompare);
        }

        /// <summary>
        /// A property strip travels with its spacing element list, and both go by reference.
        /// </summary>
        public virtual int ExportCreateRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            if (_exportCreateRebarPropertyStrip == null)
            {
                // TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>: two
                // ref parameters in this order, then the int result.
                _exportCreateRebarPropertyStrip = new WrapperFunctionalityBase.TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>(
                        _instance.ExportCreateRebarPropertyStrip);
            }

            return _functionality.Invoke2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>(ref pStrip, ref dotSpacingElementList, _exportCreateRebarPropertyStrip);
        }

        /// <summary>
        /// Modify counterpart of the property strip create call. It has the same two by-reference
        /// arguments.
        /// </summary>
        public virtual int ExportModifyRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            if (_exportModifyRebarPropertyStrip == null)
            {
                _exportModifyRebarPropertyStrip = new WrapperFunctionalityBase.TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>(
                        _instance.ExportModifyRebarPropertyStrip);
            }

            return _functionality.Invoke2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>(ref pStrip, ref dotSpacingElementList, _exportModifyRebarPropertyStrip);
        }

        /// <summary>
        /// Select counterpart for property strips. The strip record and spacing list come back
        /// through the ref parameters.
        /// </summary>
        public virtual int ExportSelectRebarPropertyStrip(ref dotRebarPropertyStrip_t pStrip, ref List<dotSpacingElement_t> dotSpacingElementList)
        {
            if (_exportSelectRebarPropertyStrip == null)
            {
                _exportSelectRebarPropertyStrip = new WrapperFunctionalityBase.TargetMethod2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>(
                        _instance.ExportSelectRebarPropertyStrip);
            }

            return _functionality.Invoke2rr<dotRebarPropertyStrip_t, List<dotSpacingElement_t>, int>(ref pStrip, ref dotSpacingElementList, _exportSelectRebarPropertyStrip);
        }

        /// <summary>
        /// End detail strips need only the strip record, so these calls use the single-argument 1r
        /// delegate and helper.
        /// </summary>
        public virtual int ExportCreateRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip)
        {
            if (_exportCreateRebarEndDetailStrip == null)
            {
                _exportCreateRebarEndDetailStrip = new WrapperFunctionalityBase.TargetMethod1r<dotRebarEndDetailStrip_t, int>(
                        _instance.ExportCreateRebarEndDetailStrip);
            }

            return _functionality.Invoke1r<dotRebarEndDetailStrip_t, int>(ref pStrip, _exportCreateRebarEndDetailStrip);
        }

        /// <summary>
        /// Same single by-reference record as the create call, bound to the modify target.
        /// </summary>
        public virtual int ExportModifyRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip)
        {
            if (_exportModifyRebarEndDetailStrip == null)
            {
                _exportModifyRebarEndDetailStrip = new WrapperFunctionalityBase.TargetMethod1r<dotRebarEndDetailStrip_t, int>(
                        _instance.ExportModifyRebarEndDetailStrip);
            }

            return _functionality.Invoke1r<dotRebarEndDetailStrip_t, int>(ref pStrip, _exportModifyRebarEndDetailStrip);
        }

        /// <summary>
        /// Select for end detail strips. The record is by reference, so the target's writes reach
        /// the caller.
        /// </summary>
        public virtual int ExportSelectRebarEndDetailStrip(ref dotRebarEndDetailStrip_t pStrip)
        {
            if (_exportSelectRebarEndDetailStrip == null)
            {
                _exportSelectRebarEndDetailStrip = new WrapperFunctionalityBase.TargetMethod1r<dotRebarEndDetailStrip_t, int>(
                        _instance.ExportSelectRebarEndDetailStrip);
            }

            return _functionality.Invoke1r<dotRebarEndDetailStrip_t, int>(ref pStrip, _exportSelectRebarEndDetailStrip);
        }

        /// <summary>
        /// The parameter is named pStrip, but its type is dotRebarSplitter_t. The delegate's type
        /// argument must follow the type, not the name.
        /// </summary>
        public virtual int ExportCreateRebarSplitter(ref dotRebarSplitter_t pStrip)
        {
            if (_exportCreateRebarSplitter == null)
            {
                _exportCreateRebarSplitter = new WrapperFunctionalityBase.TargetMethod1r<dotRebarSplitter_t, int>(
                        _instance.ExportCreateRebarSplitter);
            }

            return _functionality.Invoke1r<dotRebarSplitter_t, int>(ref pStrip, _exportCreateRebarSplitter);
        }

        /// <summary>
        /// Modify counterpart for splitters, using the same single by-reference record.
        /// </summary>
        public virtual int ExportModifyRebarSplitter(ref dotRebarSplitter_t pStrip)
        {
            if (_exportModifyRebarSplitter == null)
            {
                _exportModifyRebarSplitter = new WrapperFunctionalityBase.TargetMethod1r<dotRebarSplitter_t, int>(
                        _instance.ExportModifyRebarSplitter);
            }

            return _functionality.Invoke1r<dotRebarSplitter_t, int>(ref pStrip, _exportModifyRebarSplitter);
        }

        /// <summary>
        /// Select counterpart for splitters. It is cached separately from the create and modify
        /// delegates.
        /// </summary>
        public virtual int ExportSelectRebarSplitter(ref dotRebarSplitter_t pStrip)
        {
            if (_exportSelectRebarSplitter == null)
            {
                _exportSelectRebarSplitter = new WrapperFunctionalityBase.TargetMethod1r<dotRebarSplitter_t, int>(
                        _instance.ExportSelectRebarSplitter);
            }

            return _functionality.Invoke1r<dotRebarSplitter_t, int>(ref pStrip, _exportSelectRebarSplitter);
        }

        /// <summary>
        /// The id goes by value (1v), so the only thing returned to the caller is the int result of
        /// the target.
        /// </summary>
        public virtual int ExportSingleRebarGetRebarSet(int singleRebarId)
        {
            if (_exportSingleRebarGetRebarSet == null)
            {
                // TargetMethod1v<int, int>: one by-value int parameter followed by the int return
                // type.
                _exportSingleRebarGetRebarSet = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportSingleRebarGetRebarSet);
            }
            return _functionality.Invoke1v<int, int>(singleRebarId, _exportSingleRebarGetRebarSet);
        }

        /// <summary>
        /// The guid string goes by value and clientId by reference, matching the 2vr suffix. Any
        /// client id the target writes reaches the caller.
        /// </summary>
        public virtual int ExportGetShapeMetadata(string guid, ref dotClientId_t clientId)
        {
            if (_exportGetShapeMetadata == null)
            {
                _exportGetShapeMetadata = new WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, int>(_instance.ExportGetShapeMetadata);
            }
            return _functionality.Invoke2vr<string, dotClientId_t, int>(guid, ref clientId, _exportGetShapeMetadata);
        }

        /// <summary>
        /// Surface objects use one by-reference record for create, select and modify. These three
        /// methods appear in that order here.
        /// </summary>
        public virtual int ExportCreateSurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
        {
            if (_exportCreateSurfaceObject == null)
            {
                _exportCreateSurfaceObject = new WrapperFunctionalityBase.TargetMethod1r<dotSurfaceObject_t, int>(_instance.ExportCreateSurfaceObject);
            }
            return _functionality.Invoke1r<dotSurfaceObject_t, int>(ref pSurfaceObject, _exportCreateSurfaceObject);
        }

        /// <summary>
        /// Select counterpart for surface objects, with the record by reference.
        /// </summary>
        public virtual int ExportSelectSurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
        {
            if (_exportSelectSurfaceObject == null)
            {
                _exportSelectSurfaceObject = new WrapperFunctionalityBase.TargetMethod1r<dotSurfaceObject_t, int>(_instance.ExportSelectSurfaceObject);
            }
            return _functionality.Invoke1r<dotSurfaceObject_t, int>(ref pSurfaceObject, _exportSelectSurfaceObject);
        }

        /// <summary>
        /// Modify counterpart for surface objects. It is cached in _exportModifySurfaceObject.
        /// </summary>
        public virtual int ExportModifySurfaceObject(ref dotSurfaceObject_t pSurfaceObject)
        {
            if (_exportModifySurfaceObject == null)
            {
                _exportModifySurfaceObject = new WrapperFunctionalityBase.TargetMethod1r<dotSurfaceObject_t, int>(_instance.ExportModifySurfaceObject);
            }
            return _functionality.Invoke1r<dotSurfaceObject_t, int>(ref pSurfaceObject, _exportModifySurfaceObject);
        }

        /// <summary>
        /// Leg surface objects mirror the surface object trio but use the dotLegSurfaceObject_t
        /// record type.
        /// </summary>
        public virtual int ExportCreateLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
        {
            if (_exportCreateLegSurfaceObject == null)
            {
                _exportCreateLegSurfaceObject = new WrapperFunctionalityBase.TargetMethod1r<dotLegSurfaceObject_t, int>(_instance.ExportCreateLegSurfaceObject);
            }
            return _functionality.Invoke1r<dotLegSurfaceObject_t, int>(ref pSurfaceObject, _exportCreateLegSurfaceObject);
        }

        /// <summary>
        /// Select counterpart for leg surface objects.
        /// </summary>
        public virtual int ExportSelectLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
        {
            if (_exportSelectLegSurfaceObject == null)
            {
                _exportSelectLegSurfaceObject = new WrapperFunctionalityBase.TargetMethod1r<dotLegSurfaceObject_t, int>(_instance.ExportSelectLegSurfaceObject);
            }
            return _functionality.Invoke1r<dotLegSurfaceObject_t, int>(ref pSurfaceObject, _exportSelectLegSurfaceObject);
        }

        /// <summary>
        /// Modify counterpart for leg surface objects.
        /// </summary>
        public virtual int ExportModifyLegSurfaceObject(ref dotLegSurfaceObject_t pSurfaceObject)
        {
            if (_exportModifyLegSurfaceObject == null)
            {
                _exportModifyLegSurfaceObject = new WrapperFunctionalityBase.TargetMethod1r<dotLegSurfaceObject_t, int>(_instance.ExportModifyLegSurfaceObject);
            }
            return _functionality.Invoke1r<dotLegSurfaceObject_t, int>(ref pSurfaceObject, _exportModifyLegSurfaceObject);
        }

        /// <summary>
        /// Two points go by reference and the id by value, so the 3rrv suffix matches ref, ref,
        /// int.
        /// </summary>
        public virtual int ExportCreateSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id)
        {
            // This field name starts with an upper-case E, unlike most cache fields here.
            if (_ExportCreateSurfaceByFace == null)
            {
                _ExportCreateSurfaceByFace = new WrapperFunctionalityBase.TargetMethod3rrv<dotPoint_t, dotPoint_t, int, int>(_instance.ExportCreateSurfaceByFace);
            }
            return _functionality.Invoke3rrv<dotPoint_t, dotPoint_t, int, int>(ref hitPoint, ref faceNormal, id, _ExportCreateSurfaceByFace);
        }

        /// <summary>
        /// Extends the face-based create with two by-value strings, name and surfaceClass. The five
        /// arguments map to 5rrvvv in this order.
        /// </summary>
        public virtual int ExportCreateSurfaceByFaceAndAttrib(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, string name, string surfaceClass)
        {
            if (_ExportCreateSurfaceByFaceAndAttrib == null)
            {
                _ExportCreateSurfaceByFaceAndAttrib = new WrapperFunctionalityBase.TargetMethod5rrvvv<dotPoint_t, dotPoint_t, int, string, string, int>(_instance.ExportCreateSurfaceByFaceAndAttrib);
            }
            // Argument order must follow the rrvvv pattern: both points by ref, then id, name and
            // surfaceClass by value.
            return _functionality.Invoke5rrvvv<dotPoint_t, dotPoint_t, int, string, string, int>(ref hitPoint, ref faceNormal, id, name, surfaceClass, _ExportCreateSurfaceByFaceAndAttrib);
        }

        /// <summary>
        /// Adds a by-value rebarSetId after the id. The 4rrvv delegate lists the types as point,
        /// point, int, int, with int as the return type.
        /// </summary>
        public virtual int ExportCreateLegSurfaceByFace(ref dotPoint_t hitPoint, ref dotPoint_t faceNormal, int id, int rebarSetId)
        {
            if (_ExportCreateLegSurfaceByFace == null)
            {
                _ExportCreateLegSurfaceByFace = new WrapperFunctionalityBase.TargetMethod4rrvv<dotPoint_t, dotPoint_t, int, int, int>(_instance.ExportCreateLegSurfaceByFace);
            }
            return _functionality.Invoke4rrvv<dotPoint_t, dotPoint_t, int, int, int>(ref hitPoint, ref faceNormal, id, rebarSetId, _ExportCreateLegSurfaceByFace);
        }

        /// <summary>
        /// Returns a List&lt;int&gt; instead of a status int. The list is whatever object the
        /// helper returns, with no copy or null check in this method.
        /// </summary>
        public virtual List<int> ExportGetAssociateSurfaces(int id)
        {
            if (_exportGetAssociateSurfaces == null)
            {
                // The second type argument, List<int>, is the return type of the bound method.
                _exportGetAssociateSurfaces = new WrapperFunctionalityBase.TargetMethod1v<int, List<int>>(_instance.ExportGetAssociateSurfaces);
            }
            return _functionality.Invoke1v<int, List<int>>(id, _exportGetAssociateSurfaces);
        }

        /// <summary>
        /// Takes a surface id by value and returns the int that the helper hands back.
        /// </summary>
        public virtual int ExportGetParentObject(int surfaceId)
        {
            if (_exportGetParentObject == null)
            {
                _exportGetParentObject = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportGetParentObject);
            }
            return _functionality.Invoke1v<int, int>(surfaceId, _exportGetParentObject);
        }

        /// <summary>
        /// The identifier goes by value and rootAssemblyIdentifier by reference. The root id
        /// reaches the caller through that ref int, separate from the int status.
        /// </summary>
        public virtual int ExportGetAssemblyId(int identifier, ref int rootAssemblyIdentifier)
        {
            if (_exportGetAssemblyId == null)
            {
                _exportGetAssemblyId = new WrapperFunctionalityBase.TargetMethod2vr<int, int, int>(_instance.ExportGetAssemblyId);
            }
            return _functionality.Invoke2vr<int, int, int>(identifier, ref rootAssemblyIdentifier, _exportGetAssemblyId);
        }

        /// <summary>
        /// Same 2vr shape as ExportGetAssemblyId. The object id goes by value, and the primary id
        /// can come back through the ref parameter.
        /// </summary>
        public virtual int ExportGetObjectAssemblyPrimary(int objectId, ref int objectAssemblyPrimaryId)
        {
            if (_exportGetObjectAssemblyPrimary == null)
            {
                _exportGetObjectAssemblyPrimary = new WrapperFunctionalityBase.TargetMethod2vr<int, int, int>(_instance.ExportGetObjectAssemblyPrimary);
            }
            return _functionality.Invoke2vr<int, int, int>(objectId, ref objectAssemblyPrimaryId, _exportGetObjectAssemblyPrimary);        
        }

        /// <summary>
        /// One by-value surface id in and one int out, using the 1v delegate.
        /// </summary>
        public virtual int ExportGetSurfaceGeometryType(int surfaceId)
        {
            if (_exportGetSurfaceGeometryType == null)
            {
                _exportGetSurfaceGeometryType = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportGetSurfaceGeometryType);
            }
            return _functionality.Invoke1v<int, int>(surfaceId, _exportGetSurfaceGeometryType);
        }

        /// <summary>
        /// Conversion links use one by-reference record for select, create and delete. These
        /// methods are not virtual.
        /// </summary>
        public int ExportSelectConversionLink(ref dotConversionLink_t pConversionLink)
        {
            if (_exportSelectConversionLink == null)
            {
                _exportSelectConversionLink = new WrapperFunctionalityBase.TargetMethod1r<dotConversionLink_t, int>(_instance.ExportSelectConversionLink);
            }
            return _functionality.Invoke1r<dotConversionLink_t, int>(ref pConversionLink, _exportSelectConversionLink);
        }

        /// <summary>
        /// Create counterpart for conversion links. It is cached in _exportCreateConversionLink.
        /// </summary>
        public int ExportCreateConversionLink(ref dotConversionLink_t pConversionLink)
        {
            if (_exportCreateConversionLink == null)
            {
                _exportCreateConversionLink = new WrapperFunctionalityBase.TargetMethod1r<dotConversionLink_t, int>(_instance.ExportCreateConversionLink);
            }
            return _functionality.Invoke1r<dotConversionLink_t, int>(ref pConversionLink, _exportCreateConversionLink);
        }

        /// <summary>
        /// Delete counterpart for conversion links. The record still goes by reference.
        /// </summary>
        public int ExportDeleteConversionLink(ref dotConversionLink_t pConversionLink)
        {
            if (_exportDeleteConversionLink == null)
            {
                _exportDeleteConversionLink = new WrapperFunctionalityBase.TargetMethod1r<dotConversionLink_t, int>(_instance.ExportDeleteConversionLink);
            }
            return _functionality.Invoke1r<dotConversionLink_t, int>(ref pConversionLink, _exportDeleteConversionLink);
        }

        /// <summary>
        /// TargetMethod1r&lt;int, int&gt;: the first int is the by-reference Version parameter and
        /// the second is the return type.
        /// </summary>
        public int ExportGetDatabaseVersion(ref int Version)
        {
            if (_exportGetDatabaseVersion == null)
            {
                _exportGetDatabaseVersion = new WrapperFunctionalityBase.TargetMethod1r<int, int>(_instance.ExportGetDatabaseVersion);
            }
            return _functionality.Invoke1r<int, int>(ref Version, _exportGetDatabaseVersion);
        }

        /// <summary>
        /// The parameter string goes by value. Only the int result comes back to the caller.
        /// </summary>
        public int ExportRunDataRetrieverCommand(string parameter)
        {
            if (_exportRunDataRetrieverCommand == null)
            {
                _exportRunDataRetrieverCommand = new WrapperFunctionalityBase.TargetMethod1v<string,int>(_instance.ExportRunDataRetrieverCommand);
            }
            return _functionality.Invoke1v<string,int>(parameter,_exportRunDataRetrieverCommand);
        }

        /// <summary>
        /// The fingerprint string is passed by reference, so if the target assigns a new string, it
        /// replaces the caller's variable.
        /// </summary>
        public int ExportFingerprint(ref dotPolymesh_t pInput, ref string fingerprint)
        {
            if (_exportFingerprint == null)
            {
                _exportFingerprint = new WrapperFunctionalityBase.TargetMethod2rr<dotPolymesh_t, string, int>(_instance.ExportFingerprint);
            }
            return _functionality.Invoke2rr<dotPolymesh_t, string, int>(ref pInput, ref fingerprint, _exportFingerprint);
        }

        /// <summary>
        /// Returns bool. Both fingerprints go by value, matching the 2vv suffix.
        /// </summary>
        public bool ExportCompareFingerprints(string fingerprint1, string fingerprint2)
        {
            // The cache field is named _compareFingerprints, without the _export prefix used
            // elsewhere.
            if (_compareFingerprints == null)
            {
                _compareFingerprints = new WrapperFunctionalityBase.TargetMethod2vv<string, string, bool>(_instance.ExportCompareFingerprints);
            }
            // The generic arguments of Invoke2vv are inferred from the delegate's type, so no
            // explicit type list is needed.
            return _functionality.Invoke2vv(fingerprint1, fingerprint2, _compareFingerprints);
        }

        /// <summary>
        /// Takes an object id by value and forwards it through the 1v helper with an int result.
        /// </summary>
        public int ExportMarkObjectModifiedForOrganizer(int objectId)
        {
            if (_exportMarkObjectModifiedForOrganizer == null)
            {
                _exportMarkObjectModifiedForOrganizer = new WrapperFunctionalityBase.TargetMethod1v<int, int>(_instance.ExportMarkObjectModifiedForOrganizer);
            }
            return _functionality.Invoke1v<int, int>(objectId, _exportMarkObjectModifiedForOrganizer);
        }



        #region PourUnit
        /// <summary>
        /// Pour unit calls return bool rather than int. Both the pour record and the client id go
        /// by reference.
        /// </summary>
        public virtual bool ExportAddToPourUnit(ref dotPourUnit_t inputPour, ref dotClientId_t clientId)
        {
            if (_exportAddToPourUnit == null)
            {
                // TargetMethod2rr<dotPourUnit_t, dotClientId_t, bool>: two ref parameters, then
                // the bool result.
                _exportAddToPourUnit = new WrapperFunctionalityBase.TargetMethod2rr<dotPourUnit_t, dotClientId_t, bool>(_instance.ExportAddToPourUnit);
            }

            // Type arguments are inferred from the delegate, as in the later pour unit and
            // metadata calls.
            return _functionality.Invoke2rr(ref inputPour, ref clientId, _exportAddToPourUnit);
        }

        /// <summary>
        /// Takes only the client id, by reference, and returns the bool from the helper.
        /// </summary>
        public virtual bool ExportRemoveFromPourUnit(ref dotClientId_t clientId)
        {
            if (_exportRemoveFromPourUnit == null)
            {
                _exportRemoveFromPourUnit = new WrapperFunctionalityBase.TargetMethod1r<dotClientId_t, bool>(_instance.ExportRemoveFromPourUnit);
            }

            return _functionality.Invoke1r(ref clientId, _exportRemoveFromPourUnit);
        }
        /// <summary>
        /// Takes no arguments, so it uses the zero-argument TargetMethod0 delegate and Invoke0
        /// helper.
        /// </summary>
        public virtual bool ExportCalculatePourUnits()
        {
            if (_exportCalculatePourUnits == null)
            {
                _exportCalculatePourUnits = new WrapperFunctionalityBase.TargetMethod0<bool>(_instance.ExportCalculatePourUnits);
            }

            // Invoke0 receives only the cached delegate.
            return _functionality.Invoke0(_exportCalculatePourUnits);
        }
        #endregion // PourUnit

        /// <summary>
        /// Appends given metadata to existing metadata.
        /// </summary>
        /// <param name="guid">The guid associated with given metadata.</param>
        /// <param name="clientId">Client id for the metadata.</param>
        public virtual bool ExportAppendMetadata(string guid, ref dotClientId_t clientId)
        {
            // guid goes by value and clientId by reference (2vr). The bool result comes straight
            // from the target.
            if (_exportAppendMetadata == null)
            {
                _exportAppendMetadata = new WrapperFunctionalityBase.TargetMethod2vr<string, dotClientId_t, bool>(_instance.ExportAppendMetadata);
            }
            // Type arguments are inferred from _exportAppendMetadata, whose return type is bool.
            return _functionality.Invoke2vr(guid, ref clientId, _exportAppendMetadata);
        }

        /// <summary>
        /// Adds a single key value pair to the metadata storage.
        /// </summary>
        /// <param name="guid">Unique identifier for the metadata to be added to.</param>
        /// <param name="key">Key pair</param>
        /// <param name="clientId">Client id for the metadata.</param>
        public virtual int ExportAddShapeMetadata(string guid, string key, ref dotClientId_t clientId)
        {
            // Two by-value strings followed by a by-reference client id make up the 3vvr shape.
            if (_exportAddShapeMetadata == null)
            {
                _exportAddShapeMetadata = new WrapperFunctionalityBase.TargetMethod3vvr<string, string, dotClientId_t, int>(_instance.ExportAddShapeMetadata);
            }
            // The argument order guid, key, clientId must match the delegate's type arguments
            // string, string, dotClientId_t.
            return _functionality.Invoke3vvr(guid, key, ref clientId, _exportAddShapeMetadata);
        }
        #endregion
    }
}
