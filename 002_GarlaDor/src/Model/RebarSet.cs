/*
 * Represents a rebar set and its additions, and moves them to and from the native model through
 * flat structures. A set holds leg faces, guidelines with optional spacing, shared rebar
 * properties, a layer order number, an optional orientation line and a father part. ToStructs
 * flattens every face contour and guideline curve into one shared contour point list, and
 * guideline spacing into shared zone and element lists. FromStructs rebuilds faces and guidelines
 * from those lists. RebarSetAddition applies the same scheme to extra leg faces attached to a
 * father set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;
using GarlaDor.Geometry3d;


namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("AE46FEF6-B8E9-419D-986A-C1F4A1E2067B")]
    public sealed class RebarSet : ModelObject, IAssemblable
    {
        internal const int MaxLegFaces = 400;
        internal const int MaxGuidelines = 100;

        #region Constructors

        /// <summary>
        /// Lists start empty rather than null, so Insert's null checks pass and items can be added
        /// directly. CloseShape defaults to false.
        /// </summary>
        public RebarSet()
        {
            RebarProperties = new RebarProperties();
            LegFaces = new List<RebarLegFace>();
            Guidelines = new List<RebarGuideline>();
            FatherPart = null;
            CloseShape = false;
        }
        #endregion

        #region Properties

        public RebarProperties RebarProperties { get; set; }

        public List<RebarLegFace> LegFaces { get; set; }

        public List<RebarGuideline> Guidelines { get; set; }

        public int LayerOrderNumber { get; set; }

        /// <summary>
        /// Optional. When set, it must be longer than 0.0001, or Insert and Modify fail before any
        /// native call.
        /// </summary>
        public LineSegment BarOrientation { get; set; }

        public Part FatherPart { get; set; }
        public bool CloseShape { get; set; }
        #endregion

        #region ModelObject implementation

        /// <summary>
        /// Checks run left to right and stop at the first failure: both lists non-null, at least
        /// one guideline, and a valid orientation. LegFaces may be empty. The native create is
        /// attempted only after every check passes.
        /// </summary>
        public override bool Insert()
        {
            return (LegFaces != null && Guidelines != null && Guidelines.Count > 0 && CheckOrientationLine() &&
                    CreateInstance());
        }

        /// <summary>
        /// Runs the same checks as Insert and also needs a valid Identifier, because the native
        /// modify addresses an existing set.
        /// </summary>
        public override bool Modify()
        {
            return (LegFaces != null && Guidelines != null && Guidelines.Count > 0 &&
                    Identifier.IsValid() && CheckOrientationLine() && ModifyInstance());
        }

        /// <summary>
        /// Returns false without a native call when the Identifier is not valid.
        /// </summary>
        public override bool Delete()
        {
            return (Identifier.IsValid() && DeleteInstance());
        }

        /// <summary>
        /// Returns false without a native call when the Identifier is not valid. Otherwise the
        /// object's state is replaced by what the native side returns.
        /// </summary>
        public override bool Select()
        {
            return (Identifier.IsValid() && SelectInstance());
        }

        /// <summary>
        /// Returns null, not an empty enumerator, when this set has no valid Identifier, so callers
        /// must check for null. The modifier, leg surface and reinforcement getters below follow
        /// the same rule.
        /// </summary>
        public ModelObjectEnumerator GetRebarSetAdditions()
        {
            ModelObjectEnumerator modEnumerator = null;
            if (Identifier.IsValid())
            {
                modEnumerator = new ModelObjectEnumerator(
                    ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                    ModelObjectEnumerator.EnumeratorSubTypeEnum.REBARSET_ADDITIONS,
                    this);
            }
            return modEnumerator;
        }

        public ModelObjectEnumerator GetRebarModifiers()
        {
            ModelObjectEnumerator modEnumerator = null;
            if (Identifier.IsValid())
            {
                modEnumerator = new ModelObjectEnumerator(
                    ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                    ModelObjectEnumerator.EnumeratorSubTypeEnum.REBARSET_MODIFIERS,
                    this);
            }
            return modEnumerator;
        }

        public ModelObjectEnumerator GetRebarLegSurfaces()
        {
            ModelObjectEnumerator modEnumerator = null;
            if (Identifier.IsValid())
            {
                modEnumerator = new ModelObjectEnumerator(
                    ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                    ModelObjectEnumerator.EnumeratorSubTypeEnum.REBARSET_LEG_SURFACES,
                    this);
            }
            return modEnumerator;
        }

        public ModelObjectEnumerator GetReinforcements()
        {
            ModelObjectEnumerator modEnumerator = null;
            if (Identifier.IsValid())
            {
                modEnumerator = new ModelObjectEnumerator(
                    ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,
                    ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_REBARS,
                    this);
            }
            return modEnumerator;
        }

        /// <summary>
        /// Returns null both when the Identifier is invalid and when the assembly select fails, so
        /// a null result does not say which case occurred.
        /// </summary>
        public Assembly GetAssembly()
        {
            Assembly assembly = null;
            if (Identifier.IsValid())
            {
                assembly = new Assembly();
                if (!assembly.Select(this))
                {
                    assembly = null;
                }
            }
            return assembly;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// A missing orientation counts as valid, while a present one must be longer than 0.0001.
        /// Example: a segment of length 0.00005 fails and one of 0.001 passes.
        /// </summary>
        private bool CheckOrientationLine()
        {
            var ok = true;
            if (BarOrientation != null)
            {
                ok = (BarOrientation.Length > 0.0001);
            }
            return ok;
        }

        private bool CreateInstance()
        {
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_SET);
            ModelInternal.dotRebarSet_t dotRebarSet = new ModelInternal.dotRebarSet_t();
            var dotLegFaceList = new List<ModelInternal.dotLegFace_t>();
            var dotGuidelineList = new List<ModelInternal.dotGuideline_t>();
            var dotContourPointList = new List<ModelInternal.dotContourPoint_t>();
            var dotZoneList = new List<ModelInternal.dotSpacingZone_t>();
            var dotElementList = new List<ModelInternal.dotSpacingElement_t>();
            // Fills the header and all five lists, which are then passed by reference to the
            // export.
            ToStructs(ref dotRebarSet, dotLegFaceList, dotGuidelineList, dotContourPointList,
                         dotZoneList, dotElementList);
            // A positive return value from the native create means success.
            bool success = (ModelInternal.DelegateProxy.Delegate.ExportCreateRebarSet(ref dotRebarSet, ref dotLegFaceList,
                ref dotGuidelineList, ref dotContourPointList,
                ref dotZoneList, ref dotElementList) > 0);
            if (success)
            {
                // Copies the identifier returned in the struct into this set, so later calls
                // address the created instance.
                dotRebarSet.ModelObject.Object.Identifier.FromStruct(Identifier);

                // Pairs returned face records with LegFaces by index to copy the native IDs. When
                // the counts differ, no face ID is copied.
                if (LegFaces.Count == dotLegFaceList.Count)
                {
                    for (var i = 0; i < LegFaces.Count; i++)
                    {
                        LegFaces[i].Id = dotLegFaceList[i].Id;
                    }
                }
                // Guideline IDs follow the same rule: copied by index only when the counts match.
                if (Guidelines.Count == dotGuidelineList.Count)
                {
                    for (var i = 0; i < Guidelines.Count; i++)
                    {
                        Guidelines[i].Id = dotGuidelineList[i].Id;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Follows the same flow as CreateInstance, except that the set's own Identifier is not
        /// read back.
        /// </summary>
        private bool ModifyInstance()
        {
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_SET);
            ModelInternal.dotRebarSet_t dotRebarSet = new ModelInternal.dotRebarSet_t();
            var dotLegFaceList = new List<ModelInternal.dotLegFace_t>();
            var dotGuidelineList = new List<ModelInternal.dotGuideline_t>();
            var dotContourPointList = new List<ModelInternal.dotContourPoint_t>();
            var dotZoneList = new List<ModelInternal.dotSpacingZone_t>();
            var dotElementList = new List<ModelInternal.dotSpacingElement_t>();
            ToStructs(ref dotRebarSet, dotLegFaceList, dotGuidelineList, dotContourPointList,
                         dotZoneList, dotElementList);
            var success = (ModelInternal.DelegateProxy.Delegate.ExportModifyRebarSet(ref dotRebarSet, ref dotLegFaceList,
                ref dotGuidelineList, ref dotContourPointList,
                ref dotZoneList, ref dotElementList) > 0);

            if (success)
            {
                // Faces and guidelines that came back in matching counts receive the IDs the
                // native modify returned.
                if (LegFaces.Count == dotLegFaceList.Count)
                {
                    for (var i = 0; i < LegFaces.Count; i++)
                    {
                        LegFaces[i].Id = dotLegFaceList[i].Id;
                    }
                }
                if (Guidelines.Count == dotGuidelineList.Count)
                {
                    for (var i = 0; i < Guidelines.Count; i++)
                    {
                        Guidelines[i].Id = dotGuidelineList[i].Id;
                    }
                }
            }
            return success;
        }

        private bool SelectInstance()
        {
            // Clear runs first because FromStructs appends to LegFaces and Guidelines. Without it,
            // a repeated Select would duplicate every face and guideline.
            Clear();
            ModelInternal.dotRebarSet_t dotRebarSet = new ModelInternal.dotRebarSet_t();
            var dotLegFaceList = new List<ModelInternal.dotLegFace_t>();
            var dotGuidelineList = new List<ModelInternal.dotGuideline_t>();
            var dotContourPointList = new List<ModelInternal.dotContourPoint_t>();
            var dotZoneList = new List<ModelInternal.dotSpacingZone_t>();
            var dotElementList = new List<ModelInternal.dotSpacingElement_t>();

            // Only the ID goes in. The native select fills the header and all five lists.
            dotRebarSet.ModelObject.Object.Identifier.ID = Identifier.ID;
            var success = (ModelInternal.DelegateProxy.Delegate.ExportSelectRebarSet(ref dotRebarSet, ref dotLegFaceList,
                ref dotGuidelineList, ref dotContourPointList,
                ref dotZoneList, ref dotElementList) > 0);
            if (success)
            {
                FromStructs(ref dotRebarSet, dotLegFaceList, dotGuidelineList, dotContourPointList,
                    dotZoneList, dotElementList);
            }
            return success;
        }

        /// <summary>
        /// Also gives FromStructs a non-null RebarProperties to fill. FatherPart, LayerOrderNumber,
        /// CloseShape and BarOrientation are not reset here.
        /// </summary>
        private void Clear()
        {
            LegFaces = new List<RebarLegFace>();
            Guidelines = new List<RebarGuideline>();
            RebarProperties = new RebarProperties();
        }

        private void ToStructs(ref ModelInternal.dotRebarSet_t dotRebarSet, List<ModelInternal.dotLegFace_t> dotLegFaceList,
                               List<ModelInternal.dotGuideline_t> dotGuidelineList,
            List<ModelInternal.dotContourPoint_t> dotContourPointList,
            List<ModelInternal.dotSpacingZone_t> dotSpacingZoneList,
            List<ModelInternal.dotSpacingElement_t> dotSpacingElementList)
        {
            // Tags the header as a rebar set.
            dotRebarSet.ModelObject.Type.PrimaryType = ModelObjectEnum.REBAR_SET;
            ToStruct(ref dotRebarSet.ModelObject);
            // These counts tell the native side how many face and guideline records belong to this
            // set.
            dotRebarSet.NumberLegFaces = LegFaces.Count;
            dotRebarSet.NumberGuidelines = Guidelines.Count;
            RebarProperties.ToStruct(ref dotRebarSet.RebarProperties);
            dotRebarSet.LayerOrderNumber = LayerOrderNumber;
            dotRebarSet.FatherPartId.ToStruct(FatherPart != null ? FatherPart.Identifier : new Identifier());
            dotRebarSet.CloseShape = CloseShape ? 1 : 0;
            // Example: two faces of 4 points each plus one guideline with a 3-point curve give 11
            // contour points. If that guideline has 2 zones and no exact elements, the totals are
            // 2 zones and 0 elements.
            int numContourPoints = 0;
            int numSpacingZones = 0;
            int numSpacingElements = 0;
            foreach (var face in LegFaces)
            {
                numContourPoints += face.Contour.ContourPoints.Count;
            }
            foreach (var guideline in Guidelines)
            {
                numContourPoints += guideline.Curve.ContourPoints.Count;
                // A guideline without spacing, or with null Zones or ExactElements, adds nothing
                // to those counts.
                if (guideline.Spacing != null)
                {
                    var spacing = guideline.Spacing;
                    if (spacing.Zones != null)
                        numSpacingZones += spacing.Zones.Count;
                    if (spacing.ExactElements != null)
                        numSpacingElements += spacing.ExactElements.Count;
                }
            }
            dotRebarSet.NumberContourPoints = numContourPoints;
            dotRebarSet.NumberSpacingZones = numSpacingZones;
            // Presizes the shared lists to the computed totals before faces and guidelines append
            // to them.
            dotContourPointList.Capacity = numContourPoints;
            dotSpacingZoneList.Capacity = numSpacingZones;
            dotSpacingElementList.Capacity = numSpacingElements;
            dotLegFaceList.Capacity = LegFaces.Count;
            // Faces are written before guidelines, so every face's contour points come first in
            // the shared list, followed by every guideline's curve points.
            foreach (RebarLegFace face in LegFaces)
            {
                var dotLegFace = new ModelInternal.dotLegFace_t();
                face.ToStructs(ref dotLegFace, dotContourPointList);
                dotLegFaceList.Add(dotLegFace);
            }
            foreach (RebarGuideline guideline in Guidelines)
            {
                var dotGuideline = new ModelInternal.dotGuideline_t();
                guideline.ToStructs(ref dotGuideline, dotContourPointList, dotSpacingZoneList, dotSpacingElementList);
                dotGuidelineList.Add(dotGuideline);
            }
            // With no orientation, both ends are written from the same default point. That is a
            // zero-length line, which FromStructs does not turn into an orientation.
            if (BarOrientation == null)
            {
                dotRebarSet.OrientationStart.ToStruct(new Point());
                dotRebarSet.OrientationEnd.ToStruct(new Point());
            }
            else
            {
                dotRebarSet.OrientationStart.ToStruct(BarOrientation.StartPoint);
                dotRebarSet.OrientationEnd.ToStruct(BarOrientation.EndPoint);
            }
        }

        private void FromStructs(ref ModelInternal.dotRebarSet_t dotRebarSet, List<ModelInternal.dotLegFace_t> dotLegFaceList,
                                 List<ModelInternal.dotGuideline_t> dotGuidelineList,
            List<ModelInternal.dotContourPoint_t> dotContourPointList,
            List<ModelInternal.dotSpacingZone_t> dotSpacingZoneList,
            List<ModelInternal.dotSpacingElement_t> dotSpacingElementList)
        {
            FromStruct(ref dotRebarSet.ModelObject);
            // After Clear in SelectInstance, RebarProperties is never null here. The check guards
            // other paths, because the property is settable.
            if (RebarProperties != null)
                RebarProperties.FromStruct(ref dotRebarSet.RebarProperties);
            LayerOrderNumber = dotRebarSet.LayerOrderNumber;
            CloseShape = (dotRebarSet.CloseShape != 0);
            var fatherPartId = new Identifier();
            dotRebarSet.FatherPartId.FromStruct(fatherPartId);
            // ID 0 means no father. Otherwise the part is looked up through a new Model, and a
            // result that is not a Part gives null.
            FatherPart = (fatherPartId.ID == 0) ? null : new Model().SelectModelObject(fatherPartId) as Part;
            // Faces are rebuilt before guidelines, in the same order ToStructs wrote them into the
            // shared contour list.
            foreach (ModelInternal.dotLegFace_t dotLegFace in dotLegFaceList)
            {
                var legFace = new RebarLegFace();
                legFace.FromStructs(dotLegFace, dotContourPointList);
                LegFaces.Add(legFace);
            }
            foreach (ModelInternal.dotGuideline_t dotGuideline in dotGuidelineList)
            {
                var guideline = new RebarGuideline();
                guideline.FromStructs(dotGuideline, dotContourPointList, dotSpacingZoneList, dotSpacingElementList);
                Guidelines.Add(guideline);
            }
            // BarOrientation is only set when the returned line is longer than 0.0001. Otherwise
            // the value held before the select stays.
            var pt1 = new Point();
            var pt2 = new Point();
            dotRebarSet.OrientationStart.FromStruct(pt1);
            dotRebarSet.OrientationEnd.FromStruct(pt2);
            var line = new LineSegment(pt1, pt2);
            if (line.Length > 0.0001)
            {
                BarOrientation = line;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds extra leg faces attached to an existing RebarSet and is sent to the native side
    /// together with the father's identifier.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("138AFD1B-60C1-4091-92C6-A2DA04DF6564")]
    public class RebarSetAddition : ModelObject
    {
        /// <summary>
        /// LegFaces starts empty and Father null, so Insert fails until at least one face and a
        /// father are given.
        /// </summary>
        public RebarSetAddition()
        {
            LegFaces = new List<RebarLegFace>();
        }
        public List<RebarLegFace> LegFaces { get; set; }

        public RebarSet Father { get; set; }

        /// <summary>
        /// Needs at least one leg face and a father. ToStructs reads Father.Identifier, so the
        /// Father check must come before CreateInstance.
        /// </summary>
        public override bool Insert()
        {
            bool success = false;
            if (LegFaces != null && LegFaces.Count > 0 && Father != null)
            {
                success = CreateInstance();
            }
            return success;
        }

        /// <summary>
        /// Same checks as Insert, plus a valid Identifier.
        /// </summary>
        public override bool Modify()
        {
            bool success = false;
            if (LegFaces != null && LegFaces.Count > 0 && Father != null && Identifier.IsValid())
            {
                success = ModifyInstance();
            }
            return success;
        }

        /// <summary>
        /// Returns false without a native call when the Identifier is not valid.
        /// </summary>
        public override bool Delete()
        {
            bool success = false;
            if (Identifier.IsValid())
            {
                success = DeleteInstance();
            }
            return success;
        }

        public override bool Select()
        {
            return (Identifier.IsValid() && SelectInstance());
        }

        /// <summary>
        /// Runs the rebar set module check. On success, it takes the new identifier and copies face
        /// IDs back by index when the counts match.
        /// </summary>
        private bool CreateInstance()
        {
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_SET);
            ModelInternal.dotRebarSetAddition_t dotRebarSetAddition = new ModelInternal.dotRebarSetAddition_t();
            var dotLegFaceList = new List<ModelInternal.dotLegFace_t>();
            var dotContourPointList = new List<ModelInternal.dotContourPoint_t>();
            ToStructs(ref dotRebarSetAddition, dotLegFaceList, dotContourPointList);
            var success = (ModelInternal.DelegateProxy.Delegate.ExportCreateRebarSetAddition(ref dotRebarSetAddition, ref dotLegFaceList,
                ref dotContourPointList) > 0);
            if (success)
            {
                dotRebarSetAddition.ModelObject.Object.Identifier.FromStruct(Identifier);
                if (LegFaces.Count == dotLegFaceList.Count)
                {
                    for (var i = 0; i < LegFaces.Count; i++)
                    {
                        LegFaces[i].Id = dotLegFaceList[i].Id;
                    }
                }
            }
            return success;
        }

        private bool ModifyInstance()
        {
            ModuleManager.CheckModules(ModelObjectEnum.REBAR_SET);
            ModelInternal.dotRebarSetAddition_t dotRebarSetAddition = new ModelInternal.dotRebarSetAddition_t();
            var dotLegFaceList = new List<ModelInternal.dotLegFace_t>();
            var dotContourPointList = new List<ModelInternal.dotContourPoint_t>();
            ToStructs(ref dotRebarSetAddition, dotLegFaceList, dotContourPointList);
            bool success = (ModelInternal.DelegateProxy.Delegate.ExportModifyRebarSetAddition(ref dotRebarSetAddition, ref dotLegFaceList,
                ref dotContourPointList) > 0);

            // Face IDs are copied only when the call succeeded and the native side returned one
            // record per face.
            if (success && LegFaces.Count == dotLegFaceList.Count)
            {
                for (var i = 0; i < LegFaces.Count; i++)
                {
                    LegFaces[i].Id = dotLegFaceList[i].Id;
                }
            }
            return success;
        }

        private bool SelectInstance()
        {
            // Clears Father and the faces, so FromStructs rebuilds them from the returned data
            // instead of appending to the old ones.
            Clear();
            ModelInternal.dotRebarSetAddition_t dotRebarSetAddition = new ModelInternal.dotRebarSetAddition_t();
            var dotLegFaceList = new List<ModelInternal.dotLegFace_t>();
            var dotContourPointList = new List<ModelInternal.dotContourPoint_t>();
            dotRebarSetAddition.ModelObject.Object.Identifier.ID = Identifier.ID;
            var success = (ModelInternal.DelegateProxy.Delegate.ExportSelectRebarSetAddition(ref dotRebarSetAddition, ref dotLegFaceList,
                ref dotContourPointList) > 0);
            if (success)
            {
                FromStructs(ref dotRebarSetAddition, dotLegFaceList, dotContourPointList);
            }
            return success;
        }

        private void Clear()
        {
            Father = null;
            LegFaces = new List<RebarLegFace>();
        }

        private void ToStructs(ref ModelInternal.dotRebarSetAddition_t dotRebarSetAddition,
                               List<ModelInternal.dotLegFace_t> dotLegFaceList,
                               List<ModelInternal.dotContourPoint_t> dotContourPointList)
        {
            dotRebarSetAddition.ModelObject.Type.PrimaryType = ModelObjectEnum.REBAR_SET;
            ToStruct(ref dotRebarSetAddition.ModelObject);
            // Father must be non-null here. Insert and Modify check this before reaching
            // CreateInstance or ModifyInstance.
            dotRebarSetAddition.FatherId.ToStruct(Father.Identifier);
            dotRebarSetAddition.NumberLegFaces = LegFaces.Count;
            // Only leg face contours go into the contour list, because an addition carries no
            // guidelines or spacing.
            int numContourPoints = 0;
            foreach (var face in LegFaces)
            {
                numContourPoints += face.Contour.ContourPoints.Count;
            }
            dotRebarSetAddition.NumberContourPoints = numContourPoints;
            // Presizes both lists to the totals computed above before the faces append to them.
            dotContourPointList.Capacity = numContourPoints;
            dotLegFaceList.Capacity = LegFaces.Count;
            foreach (RebarLegFace face in LegFaces)
            {
                var dotLegFace = new ModelInternal.dotLegFace_t();
                face.ToStructs(ref dotLegFace, dotContourPointList);
                dotLegFaceList.Add(dotLegFace);
            }
        }

        private void FromStructs(ref ModelInternal.dotRebarSetAddition_t dotRebarSetAddition,
                                 List<ModelInternal.dotLegFace_t> dotLegFaceList,
                                 List<ModelInternal.dotContourPoint_t> dotContourPointList)
        {
            FromStruct(ref dotRebarSetAddition.ModelObject);
            var fatherId = new Identifier();
            dotRebarSetAddition.FatherId.FromStruct(fatherId);
            // ID 0 means no father. Otherwise the father is selected through a new Model and must
            // be a RebarSet, or Father becomes null.
            Father = (fatherId.ID == 0) ? null : new Model().SelectModelObject(fatherId) as RebarSet;
            // Faces are rebuilt in the order the native side returned them, each reading its
            // points from the shared contour list.
            foreach (ModelInternal.dotLegFace_t dotLegFace in dotLegFaceList)
            {
                var legFace = new RebarLegFace();
                legFace.FromStructs(dotLegFace, dotContourPointList);
                LegFaces.Add(legFace);
            }
        }
    }
}
