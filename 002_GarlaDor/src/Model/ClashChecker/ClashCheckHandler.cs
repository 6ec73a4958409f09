using System;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// One clash found by the clash check: the two objects, the kind of clash and how deep they
    /// overlap.
    /// </summary>
    [Serializable]
    public class ClashCheckData
    {
        /// <summary>Kind of a clash; the numbers are the host's.</summary>
        public enum ClashTypeEnum
        {
            INVALID_CLASH,
            CLASH_TYPE_MIN_DISTANCE,
            CLASH_TYPE_CUT_PART,
            CLASH_TYPE_EXACT_MATCH,
            CLASH_TYPE_IS_INSIDE,
            CLASH_TYPE_COLLIDE
        }

        /// <summary>First of the clashing objects.</summary>
        public ModelObject Object1 { get; set; }
        /// <summary>Second of the clashing objects.</summary>
        public ModelObject Object2 { get; set; }
        /// <summary>Kind of the clash.</summary>
        public ClashTypeEnum Type { get; set; }
        /// <summary>How deep the objects overlap.</summary>
        public double Overlap { get; set; }

        internal void FromStruct(dotClash_t clash)
        {
            Model model = new Model();
            Object1 = model.SelectModelObject(clash.Id1.FromStruct());
            Object2 = model.SelectModelObject(clash.Id2.FromStruct());
            Type = (ClashTypeEnum)clash.Type;
            Overlap = clash.PenetrationDepth;
        }
    }

    /// <summary>
    /// Starts and stops the clash check of the model; results come through the ClashDetected and
    /// ClashCheckDone events.
    /// </summary>
    [Serializable]
    public class ClashCheckHandler
    {
        /// <summary>Runs the clash check for the selected objects.</summary>
        public bool RunClashCheck()
        {
            return DelegateProxy.Delegate.ExportRunOrStopClashCheck(true) > 0;
        }

        /// <summary>Stops a running clash check.</summary>
        public bool StopClashCheck()
        {
            return DelegateProxy.Delegate.ExportRunOrStopClashCheck(false) > 0;
        }

        /// <summary>Runs the clash check with the given options.</summary>
        public bool RunClashCheckWithOptions(bool betweenReferenceModels, bool betweenReferenceModelsAndComponents,
            bool objectsInsideReferenceModels, double minDistance, bool betweenParts)
        {
            return DelegateProxy.Delegate.ExportRunClashCheckWithOptions(
                Convert.ToInt32(betweenReferenceModels), Convert.ToInt32(betweenReferenceModelsAndComponents),
                Convert.ToInt32(objectsInsideReferenceModels), minDistance, Convert.ToInt32(betweenParts)) > 0;
        }
    }
}
